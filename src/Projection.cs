/*
 * Projection measures IO, CPU and ElapsedTime, with None as zero; the trailing comma adds no
 * member.
 */
namespace Quest.Tuning.Oracle.UIA
{
    public enum Projection
    {
        None,
        IO,
        CPU,
        ElapsedTime,
    }
}
