// Stand-in for Chartboost's SDK: CBLocation, the named places in the game where an ad is cached and shown.
namespace ChartboostSDK
{
    public class CBLocation
    {
        readonly string name;

        CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }

        public static readonly CBLocation LevelComplete = new CBLocation("Level Complete");
        public static readonly CBLocation AdsForLife_InGame = new CBLocation("AdsForLife_InGame");
        public static readonly CBLocation AdsForDiamonds_InGame = new CBLocation("AdsForDiamonds_InGame");
        public static readonly CBLocation AdsForDiamonds_InMenu = new CBLocation("AdsForDiamonds_InMenu");
        public static readonly CBLocation AdsForStars = new CBLocation("AdsForStars");
    }
}
