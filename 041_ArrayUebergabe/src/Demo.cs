/*
 * Finds the largest integer in an array with one linear scan.
 */
namespace Array_Uebergabe
{
    class Demo
    {
        public int GetMaxValue(int[] arr)
        {
            // An empty array throws here, since the first element is read before the loop.
            int max = arr[0];
            foreach(int x in arr)
            {
                if (x > max)
                    max = x;
            }
            return max;
        }
    }
}
