using System.ComponentModel;

/// <summary>
/// Reports a worker's progress; e is passed by reference so that a cancel set by the handler
/// reaches the worker.
/// </summary>
public delegate void MessageCallback(ref DoWorkEventArgs e, int progress);
