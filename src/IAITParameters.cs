/*
 * Holds the daily troop XP multiplier in one lazily created shared instance. The multiplier is 6
 * until Init reads a replacement from an XML file whose root element AIDailyXPMultiplier holds the
 * number as text.
 */
using System.Globalization;
using System.Xml;

namespace ImprovedAITroops
{
    internal class IAITParameters
    {
        internal void Init(string configPath = "")
        {

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(configPath);

            XmlNode node = xmlDocument.SelectSingleNode("/AIDailyXPMultiplier");
            // The invariant culture makes a value such as 1.5 parse with a dot as the decimal
            // separator on any system locale.
            XPMultiplier = float.Parse(node.FirstChild.Value, NumberFormatInfo.InvariantInfo);
        }

        private static IAITParameters _instance = null;
        internal static IAITParameters Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new IAITParameters();
                return _instance;
            }
        }
        internal float XPMultiplier 
        { 
            get; 
            private set;
        } = 6f;
    }
}
