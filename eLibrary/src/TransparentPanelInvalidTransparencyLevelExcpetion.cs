using System;

namespace eLibrary
{
    /// <summary>
    /// Raised when a TransparentPanel is given a level outside 0 to 255.
    /// </summary>
    class TransparentPanelInvalidTransparencyLevelExcpetion : Exception
    {
    }
}
