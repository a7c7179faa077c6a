using System;

/// <summary>
/// The start of the game: plays the engine's part. Reads typed commands, one a line, and runs
/// frames between them until quit, the end of the input or Application.Quit.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Host.Start();
        string line;
        while (!Host.Ended && (line = Console.ReadLine()) != null)
        {
            string output = Host.Run(line);
            if (!string.IsNullOrEmpty(output))
                Console.WriteLine(output);
        }
    }
}
