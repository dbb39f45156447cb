/*
 * Header attribute that just passes its text to HeaderAttribute.
 */
using UnityEngine;

public class EnumLabelAttribute : HeaderAttribute
{
    public EnumLabelAttribute(string header) : base(header)
    {
    }
}
