/*
 * Checks parsing, comparison, hashing and text of Ver, then how Range widens partial bounds and
 * tests membership, and how Ranges combines a comma-separated list.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Ver.Tests
{
    public class VerTests
    {
        [Fact]
        public void ParsesComparesAndFormatsVersions()
        {
            Ver beta = new Ver(" 1.2.3-beta.1");
            Ver release = new Ver("1.2.3");
            Ver minor = new Ver("1.10.0");

            // Leading whitespace is accepted, and the tag prints with its dot turned into a
            // hyphen.
            Assert.Equal("1.2.3-beta-1", beta.ToString());
            Assert.Equal(0, beta.CompareTo(release));
            Assert.True(beta.Equals(release));
            // Parts compare as numbers, so minor 2 is below minor 10.
            Assert.True(release.CompareTo(minor) < 0);
            Assert.True(release <= minor);
            Assert.False(release >= minor);
            Assert.True(new Ver("2.0.0") >= minor);
            Assert.Throws<ArgumentException>(() => new Ver("1.2"));
            Assert.Throws<ArgumentException>(() => new Ver("v1.2.3"));
        }

        [Fact]
        public void EqualVersionsHashAlike()
        {
            Ver tagged = new Ver("1.0.0-a");
            Ver plain = new Ver("1.0.0");

            Assert.Equal(plain.GetHashCode(), tagged.GetHashCode());
            // The tag is ignored by Equals, so the hashes must agree too and the set keeps one
            // entry.
            Assert.Single(new HashSet<Ver> { tagged, plain });
        }

        [Fact]
        public void RangeWidensMissingPartsAndHoldsItsBounds()
        {
            Range pair = new Range("1.2 - 1.5");
            Assert.Equal("1.2.0 - 1.5.99", pair.ToString());
            Assert.True(pair.In(new Ver("1.2.0")));
            // 1.5.400 is inside although the upper bound prints as 1.5.99; patch int.MaxValue
            // passes the same way below.
            Assert.True(pair.In(new Ver("1.5.400")));
            Assert.False(pair.In(new Ver("1.6.0")));
            Assert.False(pair.In(new Ver("1.1.9")));

            Range single = new Range("1.2");
            Assert.Equal("1.2.0 - 1.2.99", single.ToString());
            Assert.True(single.In(new Ver(1, 2, int.MaxValue)));

            // A tilde also separates bounds, and a bare major widens both missing parts to 99.
            Assert.Equal("1.2.3 - 2.99.99", new Range("1.2.3~2").ToString());
        }

        [Fact]
        public void RangeRejectsTextWithoutVersionAndReversedBounds()
        {
            Assert.Throws<ArgumentException>(() => new Range("none"));
            Assert.Throws<ArgumentException>(() => new Range("1.5 - 1.2"));
        }

        [Fact]
        public void RangesHoldEveryRangeOfTheList()
        {
            Ranges ranges = new Ranges("1.0-1.2, 2");
            Assert.Equal("1.0.0 - 1.2.99, 2.0.0 - 2.99.99", ranges.ToString());
            Assert.True(ranges.In(new Ver("1.1.7")));
            Assert.True(ranges.In(new Ver("2.4.0")));
            Assert.False(ranges.In(new Ver("1.3.0")));

            Ranges empty = new Ranges();
            // An empty list holds no version and prints as an empty string.
            Assert.False(empty.In(new Ver("1.0.0")));
            Assert.Equal("", empty.ToString());
        }
    }
}
