// callbacks that can be invoked within the entire scene
public delegate void vp_GlobalCallback(); // Global void callbacks
/// <summary>
/// The return type R is always the last type parameter, after the argument types.
/// </summary>
public delegate R vp_GlobalCallbackReturn<R>(); // Global return callbacks
public delegate R vp_GlobalCallbackReturn<T, R>(T arg1); // Global return callbacks with 1 arg
public delegate R vp_GlobalCallbackReturn<T, U, R>(T arg1, U arg2); // Global return callbacks with 2 args
public delegate R vp_GlobalCallbackReturn<T, U, V, R>(T arg1, U arg2, V arg3); // Global return callbacks with 3 args
/// <summary>
/// Void overloads are told apart by the number of type arguments, from zero up to three.
/// </summary>
public delegate void vp_GlobalCallback<T>(T arg1); // Global void callbacks with 1 arg
public delegate void vp_GlobalCallback<T, U>(T arg1, U arg2); // Global void callbacks with 2 args
public delegate void vp_GlobalCallback<T, U, V>(T arg1, U arg2, V arg3); // Global void callbacks with 3 args


/// <summary>
/// Sets whether a callback with no valid target produces a warning.
/// </summary>
public enum vp_GlobalEventMode
{
    DONT_REQUIRE_LISTENER, // don't throw a warning, if the callback doesn't have a valid target
    REQUIRE_LISTENER // throw a warning, if the callback doesn't have a valid target
}
