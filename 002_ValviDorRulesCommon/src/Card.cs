/*
 * Holds a card's face text and APoint value; a card prints as its face text alone.
 */
namespace ValviDor.Rules.Common
{
    public class Card
    {
        public string Face; // the card's text, such as "H5"
        public int APoint;

        public Card(string face, int aPoint)
        {
            Face = face;
            APoint = aPoint;
        }

        public override string ToString()
        {
            return Face;
        }
    }
}
