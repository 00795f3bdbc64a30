// Builds the scene, then runs each input line as a command and prints its status until input ends.
Scene.Load();
string line;
while ((line = System.Console.ReadLine()) != null)
{
    System.Console.WriteLine(Scene.Run(line));
}
