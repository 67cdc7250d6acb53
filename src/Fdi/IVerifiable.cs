/*
 * Internal contract for types that check themselves with a single Verify call.
 */
namespace Fdi
{
    interface IVerifiable
    {
        void Verify();
    }
}
