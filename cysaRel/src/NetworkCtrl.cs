/*
 * Declares an abstract control with start-by-ID and stop operations.
 */
namespace cysaRel
{
    abstract class NetworkCtrl
    {
        public abstract void Start(int ID);
        public abstract void Stop();
    }
}
