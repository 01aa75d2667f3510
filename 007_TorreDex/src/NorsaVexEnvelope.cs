/*
 * Declares a public class that has no members.
 */
namespace TorreDex
{
    public class NorsaVexEnvelope
    {
    }
}
