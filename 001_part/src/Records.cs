/*
 * An empty serializable class; Save keeps a list of these as track records.
 */
using System;

[Serializable]
public class Records {
}
