/*
 * Connection states numbered 0 to 3, rising from unconfigured through disconnected and connecting
 * to connected.
 */
using UnityEngine; using System.Collections.Generic; using System.Linq; using System.Text; using System;
public enum GPConnectionState
{
    STATE_UNCONFIGURED = 0, // the connection is not setup
    STATE_DISCONNECTED = 1, // the connection is terminated
    STATE_CONNECTING = 2, // the connection is initiated
    STATE_CONNECTED = 3 // the service is up and live
}
