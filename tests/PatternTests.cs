/*
 * Checks Pattern on hand-built lists of heart pairs: telling none, single, pair and tractor apart,
 * head and tail points, which ShrinkHead counts it takes or refuses, copies and ReplaceWith
 * staying independent of their source, and ToString text.
 */
using System;
using System.Collections.Generic;
using ValviDor.Rules.Common;
using Xunit;

namespace ValviDor.Rules.Tests
{
    public class PatternTests
    {
        // Hearts from firstPoint up, two of each: H5 H5 H6 H6 ...
        private static List<Card> Pairs(int firstPoint, int pairCount)
        {
            List<Card> cards = new List<Card>();
            // The bound is exclusive, so Pairs(5, 3) yields points 5, 6 and 7; a pairCount of zero
            // or less gives an empty list.
            for (int point = firstPoint; point < firstPoint + pairCount; point++)
            {
                cards.Add(new Card("H" + point, point));
                cards.Add(new Card("H" + point, point));
            }
            return cards;
        }

        [Fact]
        public void TellsKindAndPoints()
        {
            Assert.True(new Pattern().IsNone());

            Pattern single = new Pattern(new Card("H5", 5));
            Assert.True(single.IsSingle());
            Assert.False(single.IsNone());

            Pattern pair = new Pattern(1, Pairs(5, 1));
            Assert.True(pair.IsPair());
            Assert.False(pair.IsSingle());

            Pattern tractor = new Pattern(3, Pairs(5, 3));
            Assert.True(tractor.IsTractor());
            Assert.False(tractor.IsPair());
            Assert.Equal(5, tractor.HeadPoint);
            Assert.Equal(7, tractor.TailPoint);

            Assert.Throws<ArgumentOutOfRangeException>(() => new Pattern(0, Pairs(5, 1)));
            // An empty pattern has no head or tail, so reading either point throws.
            Assert.Throws<InvalidOperationException>(() => new Pattern().HeadPoint);
            Assert.Throws<InvalidOperationException>(() => new Pattern().TailPoint);
        }

        [Fact]
        public void ShrinksFromTheHead()
        {
            Pattern tractor = new Pattern(3, Pairs(5, 3));
            // Two cards off the head of H5 H5 H6 H6 H7 H7 drop both H5s, leaving head 6 and tail
            // 7.
            tractor.ShrinkHead(2);
            Assert.Equal(2, tractor.PairCount);
            Assert.Equal(4, tractor.Card.Count);
            Assert.Equal(6, tractor.HeadPoint);
            Assert.Equal(7, tractor.TailPoint);

            Pattern pair = new Pattern(1, Pairs(5, 1));
            pair.ShrinkHead(1);
            Assert.True(pair.IsSingle());
            pair.ShrinkHead(1);
            Assert.True(pair.IsNone());
        }

        [Fact]
        public void ShrinkRejectsWhatWouldBreakThePattern()
        {
            Pattern tractor = new Pattern(2, Pairs(5, 2));
            // One card from two pairs would leave three cards, which is refused; zero and more
            // than the four held are out of range.
            Assert.Throws<InvalidOperationException>(() => tractor.ShrinkHead(1));
            Assert.Throws<ArgumentOutOfRangeException>(() => tractor.ShrinkHead(0));
            Assert.Throws<ArgumentOutOfRangeException>(() => tractor.ShrinkHead(6));
            Assert.Throws<InvalidOperationException>(() => new Pattern().ShrinkHead(1));
            // The refused calls must leave every card in place.
            Assert.Equal(4, tractor.Card.Count);
        }

        [Fact]
        public void CopiesAndReplacementsKeepTheSourceIntact()
        {
            Pattern source = new Pattern(4, Pairs(9, 4));

            Pattern copy = new Pattern(source);
            copy.ShrinkHead(2);
            Pattern replaced = new Pattern();
            // Both the copy and the replaced pattern are shrunk, so the source keeps eight cards
            // only if neither shares its card list.
            replaced.ReplaceWith(source);
            replaced.ShrinkHead(2);

            Assert.Equal(3, copy.PairCount);
            Assert.Equal(3, replaced.PairCount);
            Assert.Equal(4, source.PairCount);
            Assert.Equal(8, source.Card.Count);
            Assert.Equal(9, source.HeadPoint);

            source.Clear();
            Assert.True(source.IsNone());
            Assert.Empty(source.Card);
        }

        [Fact]
        public void DescribesItselfAsText()
        {
            Assert.Equal("None", new Pattern().ToString());
            Assert.Equal("Sngl: [AP:5] H5", new Pattern(new Card("H5", 5)).ToString());
            // Bracket pairs give head and tail faces, then their APoints; a single shows only its
            // APoint, and a tractor is named T with its pair count.
            Assert.Equal("Pair: [H5-H5] [AP:5-5] H5 H5", new Pattern(1, Pairs(5, 1)).ToString());
            Assert.Equal("T2: [H5-H6] [AP:5-6] H5 H5 H6 H6", new Pattern(2, Pairs(5, 2)).ToString());
        }
    }
}
