/*
 * Declares five wipe pattern choices, implicitly numbered 0 to 4 in declaration order.
 */
namespace DataWipe
{
    public enum DiskWipePatternType
    {
        Zero,
        FF,
        Random,
        FixedByte,
        FixedPattern
    }
}
