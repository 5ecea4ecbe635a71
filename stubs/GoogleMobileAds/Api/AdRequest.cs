// Stand-in for the Google Mobile Ads plug-in's ad request: it carries nothing.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
