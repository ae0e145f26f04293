/*
 * Serializable save data: career wins, cash and car list, each beside its own hash string, plus
 * track records, option switches and the chosen career car index.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class Save {
public int careerracewins;
public string racewinhash;
public int careercash;
public string cashhash;
public List<Careerplayercarsaving> playercars;
public string carshash;
public List<Records> trackrecords;
public string recordshash;

public bool audio;
public bool accelerometr;
public bool tractioncontrol;
public bool abs;

public int careerselectedcar;
public bool destructible;
public bool highgraphics;
}
