/*
 * Declares user profile values and SDK status codes as plain enums. Each enum numbers its members
 * from 0 in declaration order, so inserting a member in the middle renumbers every later one.
 */
namespace FyberPlugin
{
    public enum UserGender
    {
        male,
        female,
        other
    };

    public enum UserMaritalStatus
    {
        single,
        relationship,
        married,
        divorced,
        engaged
    };

    public enum UserEducation
    {
        /// <summary>
        /// other comes first and so is 0, which makes default(UserEducation) read as other rather
        /// than none.
        /// </summary>
        other,
        none,
        high_school,
        in_college,
        some_college,
        associates,
        bachelors,
        masters,
        doctorate
    };

    public enum UserConnection
    {
        wifi,
        three_g
    };

    public enum UserSexualOrientation
    {
        straight,
        bisexual,
        gay,
        unknown
    };

    public enum UserEthnicity
    {
        asian,
        black,
        hispanic,
        indian,
        middle_eastern,
        native_american,
        pacific_islander,
        white,
        other
    };
}

/**
 * helpshift enums
 */
namespace Helpshift
{
    public enum HelpshiftAuthFailureReason
    {
        AUTH_TOKEN_NOT_PROVIDED, INVALID_AUTH_TOKEN
    }

    public enum HelpshiftInboxMessageActionType
    {
        /// <summary>
        /// UNKNOWN is 0 and OPEN_DEEP_LINK is 1, even though they share a line.
        /// </summary>
        UNKNOWN, OPEN_DEEP_LINK,
        SHOW_FAQS,
        SHOW_FAQ_SECTION,
        SHOW_CONVERSATION,
        SHOW_SINGLE_FAQ,
        SHOW_ALERT_TO_RATE_APP
    }
}
