using System;

// The start: does the engine's part. It builds the scenes in code, opens the main menu and runs the
// frames between the player's actions, read one a line from standard input (see README.md).
Consola consola = new Consola(Console.Out);
consola.Abrir();
string linea;
while ((linea = Console.ReadLine()) != null && consola.Ejecutar(linea))
{
}
