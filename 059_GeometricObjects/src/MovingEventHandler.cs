/*
 * Declares the handler signature for moving notifications, taking the sender and MovingEventArgs.
 */
namespace GeometricObjects {
    public delegate void MovingEventHandler(object sender, MovingEventArgs e);
}
