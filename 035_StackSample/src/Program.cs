/*
 * Pushes the squares of 0 to 10 onto a stack, then pops and prints them, largest first.
 */
using System;
using System.Collections;

namespace StackSample
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            // Capacity 11 matches the eleven pushes, i running from 0 to 10 inclusive.
            Stack s = new Stack(11);
            for(int i = 0;i <= 10;i++)
                s.Push(i * i);
            PrintStack(s);
            Console.ReadLine();
        }

        public static void PrintStack(Stack obj)
        {
            // Popping empties the caller's stack.
            while (obj.Count != 0)
            {
                Console.WriteLine(obj.Pop());

            }
        }
    }
}
