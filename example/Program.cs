/*
 * Wraps a command-line string (default "hello", compared against a second one, default "world") in
 * a native InternableString and prints each query's result. It then wraps the first instance's
 * span again and interns both the string and the span through Strings.WeakIntern.
 */
using System;
using Il2CppMicrosoft.NET.StringTools;

string text = args.Length > 0 ? args[0] : "hello";
string other = args.Length > 1 ? args[1] : "world";
InternableString internable = new InternableString(text);
Console.WriteLine($"Length: {internable.Length}");
Console.WriteLine($"Equals(\"{text}\"): {internable.Equals(text)}");
Console.WriteLine($"Equals(\"{other}\"): {internable.Equals(other)}");
Console.WriteLine($"ExpensiveConvertToString: {internable.ExpensiveConvertToString()}");
Console.WriteLine($"ToString: {internable.ToString()}");
Console.WriteLine($"ReferenceEquals(\"{text}\"): {internable.ReferenceEquals(text)}");
Console.WriteLine($"GetHashCode: {internable.GetHashCode()}");
// The span refers to the first instance's native chars, so the new wrapper reads the same text
// without copying it.
InternableString fromSpan = new InternableString(internable._inlineSpan);
Console.WriteLine($"Wrapped again from _inlineSpan: {fromSpan.ExpensiveConvertToString()}, Length {fromSpan.Length}, GetHashCode {fromSpan.GetHashCode()}");
Console.WriteLine($"Strings.WeakIntern(string): {Strings.WeakIntern(text)}");
Console.WriteLine($"Strings.WeakIntern(span): {Strings.WeakIntern(internable._inlineSpan)}");
