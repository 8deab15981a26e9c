/*
 * Defines a gender enum whose zero value means unset, plus a serializable product record.
 */
using UnityEngine;
using System;

namespace Analytics
{
    public enum UserGender
    {
         /// <summary>
         /// Zero is the value of any UserGender left unassigned.
         /// </summary>
         None = 0,
         Male = 1, /**<Male. */
         Female = 2, /**<Female. */
    };
}

namespace Sdkbox
{
    [Serializable]
    public struct ProductDescription
    {
        public string name;
        public string id;
        public bool consumable;
    }
}
