// Stands in for Google's AdMob (GoogleMobileAds.Api): an ad request, for children or not.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        internal bool forChildren;

        public class Builder
        {
            readonly AdRequest request = new AdRequest();

            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
            {
                request.forChildren = tagForChildDirectedTreatment;
                return this;
            }

            public AdRequest Build()
            {
                return request;
            }
        }
    }
}
