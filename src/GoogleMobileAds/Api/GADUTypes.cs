using UnityEngine;

namespace GoogleMobileAds.Api
{
    // A set of standard network extras typically used for gender.  Other network
    // adapters can define their own extras.
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, the default value of an unassigned Gender.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2,
    };

    // Native ad types. All native ads inherit these types.
    public enum NativeAdType
    {
        // Custom template native ad.
        CustomTemplate,
    };
}
