/*
 * Declares one argument-less callback, performReadingStep.
 */
namespace eLibrary
{
    public interface IBookReadingHandler
    {
        void performReadingStep();
    }
}
