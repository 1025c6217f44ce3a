// Starts the game on the console: one command a line on standard input (see README.md).
using System;

new Host().Run(Console.In);
