/*
 * Android activity result codes: -1 for success, 0 for cancel, and 1 as the first custom code.
 */
using UnityEngine; using System.Collections.Generic; using System.Linq; using System.Text; using System;
public enum AdroidActivityResultCodes
{
 RESULT_OK = -1, // The operation is succeeded.
 RESULT_CANCELED = 0, // The operation is canceled.
 RESULT_FIRST_USER = 1 // Starting number to define original result codes.
}
