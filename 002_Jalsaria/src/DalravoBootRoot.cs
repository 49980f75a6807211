/*
 * Boot context view: on Awake it creates the DalravoContext for this object and keeps the object
 * across scene loads, so the context it holds is not destroyed on scene changes.
 */
using UnityEngine;
using strange.extensions.context.impl;
using strange.extensions.context.api;
using strange.extensions.reflector.impl;
using strange.extensions.reflector.api;
using strange.extensions.injector.impl;
using strange.extensions.injector.api;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.dispatcher;
using strange.extensions.dispatcher.api;

public class DalravoBootRoot : strange.extensions.context.impl.ContextView
{
	
	void Awake()
	{
		context = new DalravoContext(this);
		DontDestroyOnLoad (this.gameObject);
	}
	
}
