/*
 * In-app purchase resolution outcomes: 0 for success, and 1 to 3 for failure, invalid product or
 * cancellation.
 */
using UnityEngine; using System.Collections.Generic; using System.Linq; using System.Text; using System;
public enum GADInAppResolution
{
	RESOLUTION_SUCCESS = 0,    
	RESOLUTION_FAILURE = 1,    
	RESOLUTION_INVALID_PRODUCT = 2,    
	RESOLUTION_CANCELLED = 3  
}
