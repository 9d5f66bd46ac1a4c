/*
 * Declares the handler signature for invalid-measure notifications, taking the sender and
 * InvalidMeasureEventArgs.
 */
namespace GeometricObjects {
    public delegate void InvalidMeasureEventHandler(object sender, InvalidMeasureEventArgs e);
}
