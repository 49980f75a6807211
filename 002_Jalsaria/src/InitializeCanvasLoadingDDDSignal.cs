/*
 * Parameterless signal FlowControllerView dispatches at the end of its startup chain.
 */
using strange.extensions.signal.impl;

public class InitializeCanvasLoadingDDDSignal : Signal { }
