// The game's start: the host plays Unity's part, reading one command a line until the input ends.
using System;

var host = new Host();
string line;
while ((line = Console.ReadLine()) != null) host.Run(line);
