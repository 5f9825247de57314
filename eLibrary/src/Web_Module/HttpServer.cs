/*
 * Defines internal enums: RespState gives HTTP status codes 200, 400 and 404; RState numbers
 * states 0 to 8, METHOD through OK.
 */
#region Imports


#endregion

namespace eLibrary.Web_Module
{
    internal enum RespState
    {
        OK = 200,
        BAD_REQUEST = 400,
        NOT_FOUND = 404
    }

    internal enum RState
    {
        METHOD = 0,
        URL = 1,
        URLPARM = 2,
        URLVALUE = 3,
        VERSION = 4,
        HEADERKEY = 5,
        HEADERVALUE = 6,
        BODY = 7,
        OK = 8
    }
}
