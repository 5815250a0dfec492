/*
 * Holds one numbered attribute entry and the service byte codes allowed on it. EIPinstance keeps
 * lists of these entries, deep-copies them through the copy constructor, and orders them by num
 * through CompareTo before calling Sort on each.
 */
using System;
using System.Collections.Generic;

namespace IoConfigurationUtil
{
    public class EIPattrib
    {
        public uint num;
        public List<byte> services;

        public EIPattrib()
        {
            num = 0x00;
            services = new List<byte>();
        }

        /// <summary>
        /// Copies the service bytes into a new list, so later edits to either object's services
        /// leave the other unchanged.
        /// </summary>
        public EIPattrib(EIPattrib attrib)
        {
            num = attrib.num;
            services = new List<byte>();
            for (int i = 0; i < attrib.services.Count; ++i)
            {
                services.Add(attrib.services[i]);
            }
        }

        public EIPattrib(uint num)
        {
            this.num = num;
            this.services = new List<byte>();
        }

        /// <summary>
        /// Keeps the given list itself rather than a copy, so a caller must not reuse one list for
        /// several attributes.
        /// </summary>
        public EIPattrib(uint num, List<byte> services)
        {
            this.num = num;
            this.services = services;
        }

        /// <summary>
        /// Orders by num alone and ignores services, so two attributes with the same num compare
        /// equal. A null or non-EIPattrib argument yields 1, and a subclass instance throws.
        /// </summary>
        public int CompareTo(Object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            EIPattrib temp = obj as EIPattrib;

            if (temp == null)
            {
                return 1;
            }
            else if (temp.GetType() != typeof(EIPattrib))
            {
                throw new ArgumentException("Supplied object is not of type EIPattrib.", "obj");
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

        public void Sort()
        {
            services.Sort();
        }
    }
}
