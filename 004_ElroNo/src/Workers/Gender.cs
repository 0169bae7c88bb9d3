/*
 * Gender of a user, as held in UserDetails.
 */
namespace ElroNo.Workers
{
    public enum Gender
    {
        UNDISCLOSED,
        MALE,
        FEMALE
    }
}
