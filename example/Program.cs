// Plays the engine: builds the scene, plays each argument as an event and prints what is seen.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Runs the game scripts against the stub engine. After resetting shared static state, it builds
// the scene and calls Start. It then treats each argument, preceded by an implicit "start", as one
// event. An event may set the input axis, a wait length or a two-way collision with the ball, then
// runs 1/64 s frames of FixedUpdate, Update and coroutines and prints one status line.
const float frame = 1 / 64f;
var scene = GameObject.scene;
// Static state is reset because a process may run this program more than once, as the tests do.
scene.Clear();
MonoBehaviour.routines.Clear();
Application.hasQuit = false;
Input.axis = 0;
var ball = new GameObject("ball");
var ballBody = ball.AddComponent<Rigidbody2D>();
var hearts = ball.AddComponent<Ball>().hearts = Enumerable.Range(0, 3).Select(_ => new GameObject("heart")).ToArray();
var counter = ball.AddComponent<Countesr>();
var counts = typeof(Countesr).GetFields();
foreach (var field in counts) field.SetValue(counter, new Text());
var racket = new GameObject("racket");
var racketBody = racket.AddComponent<Rigidbody2D>();
racket.AddComponent<Racket>();
racket.AddComponent<Collider2D>().bounds.size = new Vector2(4, 1);
new GameObject("bottom");
foreach (var colour in new[] { "red", "green", "blue", "yellow", "pink" }) new GameObject(colour) { tag = colour }.AddComponent<Block>();
var timer = new GameObject("timer").AddComponent<Timer>();
timer.countdown = new Text();
void Send(string message) { foreach (var gameObject in scene) gameObject.SendMessage(message); }
Send("Start");

// The first line shows the first frame.
foreach (var word in args.Prepend("start").Select(arg => arg.Split(' ')).TakeWhile(_ => !Application.hasQuit))
{
    var seconds = frame;
    // Other first words keep the axis, so "red" after "right" still steers right.
    Input.axis = word[0] switch { "left" => -1, "right" => 1, "none" => 0, _ => Input.axis };
    switch (word[0])
    {
        // "wait 3" runs 3 × 64 = 192 frames instead of one.
        case "wait": seconds = float.Parse(word[1]); break;
        // Falls into default, where "racket" finds the racket object and collides it with the
        // ball.
        case "racket": ball.transform.position = new Vector2(float.Parse(word[1]), 0); goto default;
        default:
            var other = scene.Find(gameObject => gameObject.name == word[0]);
            other?.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = ball });
            if (other != null) ball.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other });
            break;
    }
    for (var time = 0f; time < seconds && !Application.hasQuit; time += frame)
    {
        Send("FixedUpdate");
        Send("Update");
        MonoBehaviour.RunCoroutines(frame);
    }
    Console.WriteLine($"ball {ballBody.velocity} racket {racketBody.velocity.x} hearts {hearts.Count(scene.Contains)} "
        + string.Join(" ", counts.Select(field => field.Name + " " + ((Text)field.GetValue(counter)).text))
        + $" timer {timer.countdown.text}{(Application.hasQuit ? " quit" : "")}");
}
