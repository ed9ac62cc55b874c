/*
 * Joins cards with single spaces, each printed through Card.ToString as its face text.
 */
using System.Collections.Generic;
using ValviDor.Rules.Common;

namespace ValviDor.Rules.Util
{
    public static class CardList
    {
        public static string ToString(List<Card> cards)
        {
            return string.Join(" ", cards);
        }
    }
}
