// Example: prints the data elements of the composite given on the command line, one a line.
using System;
using EDIVisualizerClasses;

static class Program
{
    static void Main(string[] args)
    {
        foreach (DataElement element in new Composite(args[0]).DataElements)
            Console.WriteLine(element.Name);
    }
}
