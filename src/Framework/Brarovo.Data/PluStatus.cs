/*
 * Three status levels, OK, WARNING and ERROR, numbered 0, 1 and 2 in that order.
 */
namespace Brarovo.Data
{
    public enum PluStatus
    {
        OK,

        WARNING,

        ERROR
    }
}
