/*
 * Keeps a sliding window of the latest 31 three-component float samples and smooths them with
 * centre-weighted averages, which return null until the window is full. put appends each sample to
 * a hand-rolled singly linked list and drops the oldest once the count passes N. The sensor
 * listener class declares orientation fields and a queue, and its callbacks have empty bodies.
 */
using System;
using Android.Hardware;
using System.Linq;

public class AccelHandel: Java.Lang.Object, Android.Hardware.ISensorEventListener
{
	private SensorManager sensorManager;
	double pitch, roll, yaw;
	MAQueue maQueue;

	public void OnAccuracyChanged(Sensor sensor, SensorStatus accuracy)
	{
	}

	public void OnSensorChanged(SensorEvent e)
	{
	}
}




public sealed class MAQueue
{
	private int N = 31;
	private LinkedList<float[]> list = new LinkedList<float[]>();
	

	public void put(float[] v)
	{
		lock (v)
		{
			list.AddAtLast(v);
			if (list.Count > N)
			{
				list.RemoveFromStart();
			}
		}
	}

	public float[] GetWMAValues()
	{
		var values = new float[3];
		if (list.Count < N)
		{
			return null;
		}

		// For N = 31, tail is 16, so i runs from -15 to 15 and i + N/2 indexes positions 0
		// (oldest) to 30 (newest).
		var tail = N / 2 + N % 2;

		for (var j = 0; j < 3; j++)
		{
			var weigh = 0;
			var sum = 0f;
			for (var i = -N / 2; i < tail; i++)
			{
				// Triangular weights rise 1..15 before the middle, reach 16 at it and fall 15..1
				// after, summing to 256; only the first three entries of each sample are read.
				var w = i < 0 ? (tail + i) : (tail - i);
				weigh += w;
				sum += w * ((float[])list[i + N / 2])[j];
			}
			values[j] = sum / weigh;
		}
		
		return values;
	}

	private float[] getEMAValues()
	{
		var values = new float[3];
		lock (list)
		{
			if (list.Count < N)
			{
				return null;
			}

			var tail = N / 2 + N % 2;

			for (var j = 0; j < 3; j++)
			{
				var weight = 0;
				var sum = 0f;
				int w = 0;
				for (var i = -N / 2; i < tail; i++)
				{
					// Reciprocal weights by distance from the middle with integer division: 31 at
					// the centre, 15 one step away, 10 two steps away, down to 1 at fifteen.
					w = (i < 0) ? (N / (1 + (-i))) : (N / (1 + i));
					weight += w;
					sum += w * ((float[])list[i + N / 2])[j];
				}

				values[j] = sum / weight;
			}
			
			return values;
		}
	}

	public class Node
	{
		public Node Next;
		public object Value;
	}

	public class LinkedList<E>
	{
		/** 默认头部位置 */
		private Node head;
		/** 链表末尾当前节点，新添加的节点添加到此节点后面 */
		private Node current;
		/** 当前链表中节点数 */
		public int Count = 0;
		public object this[int index] { get { Node n = head.Next; while (index-- > 0) n = n.Next; return n.Value; } }

		public LinkedList()
		{
			// 初始化为空头
			head = new Node();
			// current points to the last node, or to the empty head sentinel when the list is
			// empty, so appending needs no traversal.
			current = head;
		}

		/**
     * <p>1.2、添加单向节点到列表末尾</p>
     * @param data 新节点存储的数据数据
     */
		public void AddAtLast(object data)
		{
			Node temp = new Node();
			temp.Value = data;
			current.Next = temp;
			current = temp;
			Count++;
		}

		/**
     * <p>1.1、添加单向节点到列表头部</p>
     * @param data 新添加的节点数据
     */
		public void AddAtStart(Object data)
		{
			Node newNode = new Node { Value=data};
			newNode.Next = head.Next;
			head.Next = newNode;
			if (current == head)
				current = newNode;
			Count++;
		}

		bool isElementIndex(int index)
		{
			return index >= 0 && index < Count;
		}

		void checkElementIndex(int index)
		{

		}

		/**
     * <p>1.3.1、删除第一个节点</p>
     */
		public void RemoveFromStart()
		{
			if (Count > 0)
			{
				head.Next = head.Next.Next;
				// When the only node is removed, current must go back to the sentinel, or the next
				// append would attach to a detached node.
				if (head.Next == null)
					current = head;
				Count--;
			}
			else
			{
				System.Console.WriteLine("No element exist in this linked list.");
			}
		}

		public void PrintAllNodes()
		{
			Console.Write("Head ->");
			Node temp = head;
			while (temp.Next != null)
			{
				temp = temp.Next;
				Console.Write(temp.Value);
				Console.Write("->");
			}
			Console.Write("NULL");
		}
	}
}
