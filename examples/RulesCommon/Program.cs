/*
 * Prints an empty pattern, a single, a pair and a three-pair tractor of hearts 5 to 7, shrinks the
 * tractor from its head, then shows that a pair count of zero is rejected.
 */
using System;
using System.Collections.Generic;
using ValviDor.Rules.Common;

namespace ValviDor.Rules.Example
{
    public static class Program
    {
        public static void Main()
        {
            Card h5 = new Card("H5", 5);
            Card h6 = new Card("H6", 6);
            Card h7 = new Card("H7", 7);
            // Each pair repeats one Card instance.
            List<Card> tractorCards = new List<Card> { h5, h5, h6, h6, h7, h7 };

            Console.WriteLine(new Pattern());
            Console.WriteLine(new Pattern(h5));
            Console.WriteLine(new Pattern(1, new List<Card> { h6, h6 }));
            Pattern tractor = new Pattern(3, tractorCards);
            Console.WriteLine(tractor);
            // Per the tests, this leaves two pairs, H6 to H7.
            tractor.ShrinkHead(2);
            Console.WriteLine("shrunk by 2 from its head: {0}", tractor);

            try
            {
                new Pattern(0, tractorCards);
            }
            catch (ArgumentOutOfRangeException e)
            {
                Console.WriteLine("new Pattern(0, cards): {0}", e.GetType().Name);
            }
        }
    }
}
