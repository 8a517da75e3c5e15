/*
 * Month constants numbered from zero, January as 0 through December as 11, matching the Java
 * Calendar month numbering.
 */
using UnityEngine; using System.Collections.Generic; using System.Linq; using System.Text; using System;
public enum AndroidMonth
{
    JANUARY = 0,
    FEBRUARY = 1,
    MARCH = 2,
    APRIL = 3,
    MAY = 4,
    JUNE = 5,
    JULY = 6,
    AUGUST = 7,
    SEPTEMBER = 8,
    OCTOBER = 9,
    NOVEMBER = 10,
    DECEMBER = 11
}
