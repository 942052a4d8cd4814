/*
 * Provides array helpers that take the array by ref and rebind the caller's variable to a new
 * array, one to resize it and one to drop a single element.
 */
using System;

namespace AsiExtensionCtrl
{
    public class SubArray
    {
        /// <summary>
        /// A size of zero or less yields an empty array. Otherwise the leading elements are kept,
        /// so length 5 resized to 3 keeps indices 0..2, and resized to 8 pads with default(T).
        /// </summary>
        public static void Resize<T>(ref T[] array, int newsize)
        {
            if (newsize > 0)
            {
                T[] oldarray = new T[array.Length];
                array.CopyTo(oldarray, 0);
                array = new T[newsize];
                Array.Copy(oldarray, array, Math.Min(oldarray.Length, newsize));
            }
            else
            {
                array = new T[0];
            }
        }

        /// <summary>
        /// For example, [a,b,c,d] with position 1 becomes [a,c,d]. A position of 4 or more leaves
        /// the array unchanged.
        /// </summary>
        public static void Remove<T>(ref T[] array, long position)
        {
            // An empty array has no last index, so every position is past it.
            if (array.LongLength == 0)
                return;
            T[] newarray = new T[array.LongLength - 1];

            if (position == newarray.LongLength)
            {
                Array.Copy(array, newarray, newarray.LongLength);
            }
            else if (position == 0)
            {
                Array.Copy(array, 1, newarray, 0, newarray.LongLength);
            }
            else
            {
                if (position < newarray.LongLength)
                {
                    for (long i = 0; i < position; i++)
                    {
                        newarray[i] = array[i];
                    }
                    for (long i = position; i < newarray.LongLength; i++)
                    {
                        newarray[i] = array[i + 1];
                    }
                }
                else
                {
                    return;
                }
            }

            array = new T[newarray.LongLength];
            newarray.CopyTo(array, 0);
        }
    }
}
