/*
 * Classifies an ordered card list by PairCount: -1 is none, 0 a single, 1 a pair, and more than 1
 * a tractor of that many pairs. The constructors and Clear set that count. ReplaceWith copies
 * another pattern. ShrinkHead drops cards from the front and recomputes the count from what
 * remains. HeadPoint and TailPoint read APoint from the first and last cards, and ToString uses
 * both to label the pattern.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ValviDor.Rules.Util;

namespace ValviDor.Rules.Common
{
    public class Pattern
    {
        public List<Card> Card; //tractors, pairs, singles and NONE
        public int PairCount;

        public Pattern()
        {

            Clear();
        }

        public Pattern(Pattern p)
        {
            PairCount = p.PairCount;
            // A fresh list, so shrinking the copy leaves the source's cards untouched.
            Card = new List<Card>(p.Card);
        }

        public Pattern(Card c)
        {
            Clear();
            // Clear leaves PairCount at -1, so it is reset here to mark a single.
            PairCount = 0;
            Card.Add(c);
        }

        public Pattern(int pairCount, List<Card> cardList)
        {
            // Only pairs and tractors come through here; singles use the Card constructor and none
            // the default one.
            if (pairCount < 1)
            {
                throw new ArgumentOutOfRangeException();
            }
            Clear();
            PairCount = pairCount;
            Card = new List<Card>(cardList);
        }

        public int HeadPoint
        {
            get
            {
                // An empty pattern, as after Clear, has no head card, so reading it throws.
                if (Card == null || Card.Count == 0)
                {
                    throw new InvalidOperationException();
                }
                return Card[0].APoint;
            }
        }
        public int TailPoint
        {
            get
            {
                if (Card == null || Card.Count == 0)
                {
                    throw new InvalidOperationException();
                }
                return Card[Card.Count - 1].APoint;
            }
        }

        public bool IsNone()
        {
            return PairCount < 0;
        }

        public bool IsSingle()
        {
            return PairCount == 0;
        }

        public bool IsPair()
        {
            return PairCount == 1;
        }

        public bool IsTractor()
        {
            return PairCount > 1;
        }

        public void Clear()
        {
            Card = new List<Card>(25);
            PairCount = -1;
        }
        public void ReplaceWith(Pattern p)
        {
            // A new list, as in the copy constructor, so a later ShrinkHead on either pattern
            // leaves the other's cards in place.
            Card = new List<Card>(p.Card);
            PairCount = p.PairCount;

        }
        //only for tractors, pairs and singles, deal with IsNone separately 
        public void ShrinkHead(int n)
        {

            if (IsNone())
            {
                throw new InvalidOperationException();
            }

            if (n < 1 || n > Card.Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            // Tractor cards go two per pair, so an odd count would split a pair.
            if (IsTractor() && n % 2 == 1)
            {
                throw new InvalidOperationException();
            }

            Card.RemoveRange(0, n);
            // Worked cases: a 6-card tractor (3 pairs) shrunk by 2 keeps 4 cards and gets 2. A
            // pair shrunk by 1 keeps 1 card and becomes a single (0). Removing every card gives
            // -1, none.
            PairCount = Card.Count > 0 ? Card.Count == 1 ? 0 : Card.Count / 2 : -1;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            switch (PairCount)
            {
                case -1:
                    sb.Append("None");
                    break;
                case 0:
                    sb.Append("Sngl");
                    break;
                case 1:
                    sb.Append("Pair");
                    break;
                default:
                    // Tractors show their pair count, so 3 pairs prints "T3".
                    sb.AppendFormat("T{0}", PairCount);
                    break;
            }

            if (!IsNone())
            {
                sb.Append(": ");
                // A single has one card, so it shows one AP value instead of a range.
                if (!IsSingle())
                {
                    sb.AppendFormat("[{0}-{1}] ", Card[0].ToString(), Card[Card.Count - 1].ToString());
                    sb.AppendFormat("[AP:{0}-{1}] ", HeadPoint, TailPoint);
                }
                else
                {
                    sb.AppendFormat("[AP:{0}] ", HeadPoint);
                }
                sb.Append(CardList.ToString(Card));
            }
            return sb.ToString();
        }





    }
}
