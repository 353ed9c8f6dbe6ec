/*
 * Groups three untyped values in the settable properties A, B and C, which the constructor takes
 * from its arguments.
 */
namespace DataTypes
{
    public class TripletContainer
    {
        public object A { get; set; }
        public object B { get; set; }
        public object C { get; set; }

        public TripletContainer(ref object a, ref object b, ref object c)
        {
            A = a;
            B = b;
            C = c;
        }
    }
}
