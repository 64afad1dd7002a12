/*
 * The two editions the program distinguishes: RMS and Chain.
 */
namespace Brarovo.Data
{
    public enum Edition
    {
        RMS,
        Chain
    }
}
