/*
 * Extension methods that continue a value search through a LinkedList from a given node, forward
 * or backward. A caller can walk every occurrence by passing each result back in as the next
 * starting node. A null node starts the search with the list's own first or last match.
 */
using System.Runtime.CompilerServices;

namespace System.Collections.Generic
{
    public static class LinkedListExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LinkedListNode<T> FindNext<T>(this LinkedList<T> list, LinkedListNode<T> node, T value)
        {
            if (node == null)
                return list.Find(value);

            // The node must belong to this list; a node from another list throws instead of
            // scanning a foreign chain.
            if (list != node.List)
                throw new ArgumentException("Node is not from this list");

            EqualityComparer<T> comparer = EqualityComparer<T>.Default;
            // The search begins after the given node, never at it. For the list a,b,a, starting
            // from the first node and searching for a returns the third node, and the next call
            // returns null.
            for (node = node.Next; node != null; node = node.Next)
            {
                // A null value matches only nodes that hold null; other values are compared with
                // the default equality comparer.
                if (value != null)
                {
                    if (comparer.Equals(node.Value, value))
                        return node;
                }
                else if (node.Value == null)
                    return node;
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LinkedListNode<T> FindPrevious<T>(this LinkedList<T> list, LinkedListNode<T> node, T value)
        {
            if (node == null)
                return list.FindLast(value);

            if (list != node.List)
                throw new ArgumentException("Node is not from this list");

            EqualityComparer<T> comparer = EqualityComparer<T>.Default;
            // This mirrors FindNext, walking Previous links toward the head and returning null
            // when nothing matches before it.
            for (node = node.Previous; node != null; node = node.Previous)
            {
                if (value != null)
                {
                    if (comparer.Equals(node.Value, value))
                        return node;
                }
                else if (node.Value == null)
                    return node;
            }
            return null;
        }
    }
}
