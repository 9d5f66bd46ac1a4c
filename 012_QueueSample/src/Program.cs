/*
 * Fills a non-generic queue with the squares of 0 to 10, prints them first-in first-out while
 * emptying it, then waits for Enter.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace QueueSample
{
    class Program
    {
        static void Main(string[] args)
        {
                var queue = new Queue();
                for (int i = 0; i <= 10; i++) queue.Enqueue(i * i);
                PrintQueue(queue);
                Console.ReadLine();
        }
        public static void PrintQueue(Queue obj)
        {
                // Dequeue removes each item, so the caller's queue is empty afterward.
                while (obj.Count != 0)
                {
                    Console.WriteLine(obj.Dequeue());
                }
        }
    }
}
