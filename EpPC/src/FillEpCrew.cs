/*
 * Declares a delegate signature that receives a list of Person objects and returns nothing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PelbeRix;

public delegate void FillEpCrew(List<Person> persons);
