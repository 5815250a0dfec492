/*
 * Represents a numbered class that owns its instances and can deep-copy and sort them. The copy
 * constructor clones each instance through EIPinstance's copy constructor. SortContents orders
 * instances by num and then has each instance sort its attributes and services, so one call on a
 * class sorts its whole subtree.
 */
using System;
using System.Collections.Generic;

namespace IoConfigurationUtil
{
    public class EIPclass
    {
        public const uint MIN_CLASS_ID_RANGE1 = 0x00000064;
        public const uint MAX_CLASS_ID_RANGE1 = 0x000000C7;
        public const uint MIN_CLASS_ID_RANGE2 = 0x00000300;
        public const uint MAX_CLASS_ID_RANGE2 = 0x000004FF;

        public uint num;
        public List<EIPinstance> instances;

        public EIPclass()
        {
            num = 0x00;
            instances = new List<EIPinstance>();
        }

        /// <summary>
        /// Deep copy: each instance is rebuilt rather than shared, which lets EIPobjectMap clear
        /// and reuse its scratch class after storing a copy.
        /// </summary>
        public EIPclass(EIPclass cls)
        {
            num = cls.num;
            instances = new List<EIPinstance>();

            for (int i = 0; i < cls.instances.Count; ++i)
            {
                instances.Add(new EIPinstance(cls.instances[i]));
            }
        }

        /// <summary>
        /// Orders by class number only. A null or non-EIPclass argument makes this object greater.
        /// A subclass instance passes the cast and then throws ArgumentException.
        /// </summary>
        public int CompareTo(Object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            EIPclass temp = obj as EIPclass;

            if (temp == null)
            {
                return 1;
            }
            else if (temp.GetType() != typeof(EIPclass))
            {
                throw new ArgumentException("Supplied object is not of type EIPclass.", "obj");
            }

            if (this.num < temp.num)
            {
                return -1;
            }
            else if (this.num == temp.num)
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// The lambda adapts CompareTo because the class declares no IComparable, so List.Sort
        /// could not use it directly. List.Sort is not stable, so instances with equal num may
        /// change places.
        /// </summary>
        public void SortContents()
        {
            instances.Sort((inst1, inst2) =>
            {
                return inst1.CompareTo(inst2);
            });

            foreach (EIPinstance inst in instances)
            {
                inst.SortContents();
            }
        }
    }
}
