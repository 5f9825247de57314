/*
 * DbPathTable throws this when a second default path would exist.
 */
using System;

namespace DataObjects
{
    public class DefaultFileAlreadyExistForBookException : Exception
    {
        public DefaultFileAlreadyExistForBookException() { }
    }
}
