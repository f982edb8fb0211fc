/*
 * Each case pairs a regular expression with arguments. Job captures console output, runs the
 * program's entry point, found through the assembly that holds Ball, with those arguments, and
 * asserts the whole output matches.
 */
using System;
using System.IO;
using Xunit;

// One case a job: runs the example and matches what it prints.
public class ExampleTests
{
    /// <summary>
    /// The launch case has no arguments, so only the implicit start event prints and the pattern
    /// anchors one line.
    /// </summary>
    [Theory]
    [InlineData(@"^ball \(0, 100\) racket 0 hearts 3 .* timer 180\n$")] // launch
    [InlineData(@"\nball \(24\.25, 97\.01\) .*\nball \(-24\.25, 97\.01\) ", "racket 1", "racket -1")] // bounce
    [InlineData(@" hearts 2 .*\n.* hearts 1 .*\nGGWP\n.* hearts 0 .* quit\n$", "bottom", "bottom", "bottom")] // lives
    [InlineData(@" gen 1 red 1 .*\n.* gen 1 red 1 .*\n$", "red", "red")] // blocks
    [InlineData(@" gen 6 red 1 blue 1 green 1 yellow 1 pink 1 .*\n$", "racket 0", "red", "green", "blue", "yellow", "pink")] // counters
    [InlineData(@" racket 150 .*\n.* racket 0 .*\n.* racket -150 ", "right", "none", "left")] // racket
    [InlineData(@" timer 177\n.* timer 0 quit\n$", "wait 3", "wait 180")] // countdown
    public void Job(string printed, params string[] args)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        typeof(Ball).Assembly.EntryPoint.Invoke(null, new object[] { args });
        Assert.Matches(printed, output.ToString());
    }
}
