// Stand-in for the licence server behind LicenseChecker, which cannot be reached here.
// Check always refuses, so the main window closes as it loads.
using System;

internal enum eReturnValues
{
    SUCCESS,
    UPDATE_SUCCESS,
    FAILURE
}

internal sealed class LicenseChecker
{
    internal eReturnValues Check()
    {
        return eReturnValues.FAILURE;
    }
}
