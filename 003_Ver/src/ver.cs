/*
 * Parses dotted version numbers and version ranges and tests whether a version falls inside them.
 * Ver holds three integers plus optional suffix tags and orders only by the integers. Range reads
 * one span such as "1.2 - 1.5", filling missing lower parts low at the start and high at the end.
 * Ranges collects every span in a string and answers whether a version lies in any of them.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using System.Collections.Generic;

namespace Ver
{
    /// <summary>
    /// One inclusive span of versions, built only by parsing a string and checked with In.
    /// </summary>
    public struct Range : IFormattable
    {
        /// <summary>
        /// Chooses how an omitted Y or Z is filled: FLOOR gives 0, CEIL gives int.MaxValue.
        /// </summary>
        private enum FillingMethod
        {
            FLOOR,
            CEIL
        }

        private Ver start;
        private Ver end;

        public Range(string v)
        {
            this = new Range();
            // Placeholders passed by ref; RegexMatchRange overwrites both when it succeeds.
            Ver start = new Ver();
            Ver end = new Ver();
            if (RegexMatchRange(v, ref start, ref end))
            {
                SetRange(start, end);
            }
            else
            {
                throw new ArgumentException(string.Format("\"{0}\" is not a valid version range", v));
            }
        }

        /// <summary>
        /// Both ends are inclusive; for "1.5", version 1.5.7 lies in 1.5.0 to
        /// 1.5.MaxValue.MaxValue, so it returns true.
        /// </summary>
        public bool In(Ver v)
        {
            return this.start <= v && v <= this.end;
        }

        bool RegexMatchRange(string str, ref Ver start, ref Ver end)
        {
            // Takes the first version with one to three parts, optionally followed by a separator
            // run of spaces, hyphens, tildes, em dashes or fullwidth tildes containing at least
            // one non-space, and a second version. Any text before the first version is skipped.
            Regex r = new Regex(@"(?<V1>(?<V>(?<X>\d+)(?:(?:\.(?<Y>\d+)(?:(?:(?:\.(?<Z>\d+))|)|))|)))(?:(?:(?:[\s\-\~—～]*[\-\~—～]+[\s\-\~—～]*)(?<V2>(?<V>(?<X>\d+)(?:(?:\.(?<Y>\d+)(?:(?:(?:\.(?<Z>\d+))|)|))|))))|)");
            Match m_g = r.Match(str);
            if (m_g.Success)
            {
                String v1, v2;
                v1 = m_g.Groups["V1"].Value;
                // A lone version becomes a range with itself on both ends, so "2" spans 2.0.0 to
                // 2.MaxValue.MaxValue.
                v2 = m_g.Groups["V2"].Success ? m_g.Groups["V2"].Value : v1;

                start = OptionalVerStrToVer(v1, FillingMethod.FLOOR);
                end = OptionalVerStrToVer(v2, FillingMethod.CEIL);
                return true;
            }
            else
            {
                return false;
            }
        }

        Ver OptionalVerStrToVer(string str, FillingMethod filling)
        {
            Regex r = new Regex(@"(?<V>(?<X>\d+)(?:(?:\.(?<Y>\d+)(?:(?:(?:\.(?<Z>\d+))|)|))|))");
            Match mr = r.Match(str);

            // X is always present once the pattern matched; int.Parse throws on digit runs too
            // large for an int.
            int X = int.Parse(mr.Groups["X"].Value);
            Group Y_g = mr.Groups["Y"];
            int Y = Y_g.Success ? int.Parse(Y_g.Value) : (filling == FillingMethod.FLOOR ? 0 : int.MaxValue);
            Group Z_g = mr.Groups["Z"];
            int Z = Z_g.Success ? int.Parse(Z_g.Value) : (filling == FillingMethod.FLOOR ? 0 : int.MaxValue);
            return new Ver(X, Y, Z);
        }

        void SetRange(Ver start, Ver end)
        {
            this.start = start;
            this.end = end;
            // Rejects reversed spans such as "3 - 2", where 3.0.0 exceeds 2.MaxValue.MaxValue.
            if (!(start <= end))
            {
                throw new ArgumentException(string.Format("Start version ({0}) is greater than end version ({1})", start, end));
            }
        }

        public override string ToString()
        {
            // Caps shown Y and Z at 99 so ceiling fills print readably: "2" prints as "2.0.0 -
            // 2.99.99". Real parts of 99 or more also print as 99.
            Ver s = new Ver(start.X, start.Y >= 99 ? 99 : start.Y, start.Z >= 99 ? 99 : start.Z);
            Ver e = new Ver(end.X, end.Y >= 99 ? 99 : end.Y, end.Z >= 99 ? 99 : end.Z);
            return string.Format("{0} - {1}", s.ToString(), e.ToString());
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return this.ToString();
        }
    }

    /// <summary>
    /// A list of spans; a version matches if any span contains it.
    /// </summary>
    public struct Ranges: IFormattable
    {
        Range[] range;

        public Ranges(string v)
        {
            List<Range> ranges = new List<Range>();
            // Same pattern as Range uses; each match is one span and is parsed again by the Range
            // constructor. "1.2-1.5, 3" yields two ranges.
            Regex r = new Regex(@"(?<V1>(?<V>(?<X>\d+)(?:(?:\.(?<Y>\d+)(?:(?:(?:\.(?<Z>\d+))|)|))|)))(?:(?:(?:[\s\-\~—～]*[\-\~—～]+[\s\-\~—～]*)(?<V2>(?<V>(?<X>\d+)(?:(?:\.(?<Y>\d+)(?:(?:(?:\.(?<Z>\d+))|)|))|))))|)");
            foreach (Match m in r.Matches(v))
            {
                ranges.Add(new Range(m.Value));
            }

            range = ranges.ToArray();
        }

        public bool In(Ver v)
        {
            // A default-constructed Ranges has a null array and contains nothing.
            if (range != null)
            {
                foreach (Range r in range)
                {
                    if (r.In(v))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public override string ToString()
        {
            if(range != null)
            {
                string[] strs = new string[range.Length];
                for(int i = 0; i < range.Length; i++)
                {
                    strs[i] = range[i].ToString();
                }

                // Joins spans with ", ", e.g. "1.2.0 - 1.5.99, 3.0.0 - 3.99.99".
                return string.Join(", ", strs);
            }
            else
            {
                return "";
            }
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return this.ToString();
        }
    }

    public struct Ver : IComparable, IFormattable
    {
        /// <summary>
        /// Always three entries once constructed: X, Y, Z.
        /// </summary>
        int[] _xyz;
        /// <summary>
        /// Alphanumeric runs after X.Y.Z; kept for display but ignored when comparing.
        /// </summary>
        string[] _suffix;
        public Ver(string s)
        {
            // Needs all three numeric parts after optional leading whitespace; anything after them
            // is treated as suffix.
            Regex r = new Regex(@"^\s*(\d+)\.(\d+)\.(\d+)");
            Match m = r.Match(s);
            if (m.Success)
            {
                _xyz = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    _xyz[i] = int.Parse(m.Groups[i + 1].Value);
                }
            }
            else
            {
                throw new ArgumentException("X.Y.Z part is illegal");
            }

            string suffix = s.Substring(m.Index + m.Length);

            // Each alphanumeric run becomes one tag, so "1.2.3-beta.4" stores "beta" and "4" and
            // prints as "1.2.3-beta-4".
            Regex r2 = new Regex("[0-9A-Za-z]+");
            MatchCollection mc = r2.Matches(suffix);
            _suffix = new string[mc.Count];
            for (int i = 0; i < _suffix.Length; i++)
            {
                _suffix[i] = mc[i].Value;
            }
        }

        public Ver(int x, int y, int z)
        {
            _xyz = new int[] { x, y, z };
            _suffix = new string[0];
        }

        public int X
        {
            get { return _xyz[0]; }
        }

        public int Y
        {
            get { return _xyz[1]; }
        }

        public int Z
        {
            get { return _xyz[2]; }
        }

        /// <summary>
        /// Compares X first, then Y, then Z, so 1.10.0 is greater than 1.9.99.
        /// </summary>
        private int CompareToOnlyByXYZ(Ver v)
        {
            if (X != v.X)
            {
                return X.CompareTo(v.X);
            }
            else
            {
                if (Y != v.Y)
                {
                    return Y.CompareTo(v.Y);
                }
                else
                {
                    return Z.CompareTo(v.Z);
                }
            }
        }

        public int CompareTo(object obj)
        {
            Ver v = (Ver)obj;
            return CompareToOnlyByXYZ(v);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Equality follows the numeric order, so versions that differ only in suffix compare
            // equal.
            return CompareTo(obj) == 0;
        }

        public override int GetHashCode()
        {
            // Only X, Y and Z, as Equals compares; suffix tags are left out.
            return HashCode.Combine(X, Y, Z);
        }

        public static bool operator <=(Ver a, Ver b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            else if (ReferenceEquals(a, null))
            {
                return true;
            }
            else if (ReferenceEquals(b, null))
            {
                return false;
            }
            else
            {
                // Range.In relies on this ordering through both <= and the reversed >=.
                return a.CompareTo(b) <= 0;
            }
        }

        public static bool operator >=(Ver a, Ver b)
        {
            return b <= a;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}.{1}.{2}", _xyz[0], _xyz[1], _xyz[2]);
            for (int i = 0; i < _suffix.Length; i++)
            {
                sb.Append("-");
                sb.Append(_suffix[i]);
            }
            return sb.ToString();
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return this.ToString();
        }
    }
}
