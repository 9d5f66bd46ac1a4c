/*
 * Declares the handler signature for moved notifications, taking the sender and a
 * System.EventArgs.
 */
using System;

namespace GeometricObjects {
    public delegate void MovedEventHandler(object sender, EventArgs e);
}
