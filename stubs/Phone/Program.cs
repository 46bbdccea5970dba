// Stand-in for the phone: shows FentaFen's screens on the console and turns each typed line
// into a tap or a key stroke (see Handset.Do). End of input ends the program.
using System;

var phone = new Phone.Handset(Console.Out);
string line;
while ((line = Console.ReadLine()) != null)
{
    phone.Do(line);
}
