using System;

namespace Operatorüberladung_True_False
{
        class Program
        {
            static void Main(string[] args)
            {
                Demo demo = new Demo();
                demo.Value = 12;
                // if (demo) compiles only because Demo defines operator true; C# calls it here, so
                // Value 12 gives true and the first message is printed.
                if (demo)
                    Console.Write("Wert ungleich 0");
                else
                    Console.Write("Wert gleich 0");
                Console.ReadLine();
            } // end of method
        }// end of class Program
    class Demo
    {
        private int _value;
        public int Value
        {
            get { return _value; }
            set { _value = value; }
        }

        // Operator-Überladung für den true-operator
        public static bool operator true(Demo obj)
        {
            // A null Demo throws NullReferenceException here, since Value is read without a check.
            if (obj.Value == 0) return false;
            else return true;
        } // end of operator true

        // Überladung für den false-Operator
        // ist Pflicht, wenn man true Operator überlädt
        public static bool operator false(Demo obj)
        {
            // Must return the exact opposite of operator true; C# requires true and false to be
            // declared together.
            return obj.Value == 0;
        } // end of operator false

        // Überladung für den ! Operator
        public static bool operator !(Demo obj)
        {
            // Used for !demo; gives the same result as operator false.
            return obj.Value == 0;
        } // end of operator !
    }// end of class
} // end of namespace
