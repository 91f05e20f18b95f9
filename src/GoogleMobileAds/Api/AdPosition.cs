namespace GoogleMobileAds.Api {

    // Use the Gender enum to indicate the gender of an AdRequest's target audience.
    public enum Gender {

        // The user's gender is unknown.
        Unknown,

        // The user is male.
        Male,

        // The user is female.
        Female
    };

    // Use AdPosition to indicate the where on the screen AdViews should be anchored.
    public enum AdPosition {

        // AdVIew is anchored to the top.
        Top,

        // AdView is anchored to the bottom.
        Bottom,

        // AdView is anchored to the top left (iOS only).
        TopLeft,

        // AdView is anchored to the top right (iOS only).
        TopRight,

        // AdView is anchored to the bottom left (iOS only).
        BottomLeft,

        // AdView is anchored to the bottom right (iOS only).
        BottomRight
    }
}
