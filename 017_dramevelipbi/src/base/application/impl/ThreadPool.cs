/*
 * Keeps one shared pool with a fixed number of thread slots, sized once from an application
 * property, and starts caller-chosen Thread subclasses in free slots through reflection. A
 * finished thread keeps its slot until getNumberOfActiveThreads finds it dead and clears the slot,
 * so each count or start also recycles slots. When no slot is free or the thread cannot be built,
 * startThread returns null.
 */
namespace dramevel.ip.bi.@base.application.impl{
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Synchronized)]
    internal sealed class ThreadPool : java.lang.Object
    {
  /// <summary>
  /// Set by the first getInstance call; later calls return it and ignore the application they pass.
  /// </summary>
  private static dramevel.ip.bi.@base.application.impl.ThreadPool pool;

  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
  private int maxNumberOfThreads;

  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
  private java.lang.Thread[] threads;

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(new byte[]{159, 169, 106, 114, 139})]
  internal static  dramevel.ip.bi.@base.application.impl.ThreadPool getInstance(dramevel.ip.bi.@base.application.IApplication application)
  {
    if ((object)pool == null)
    {
      // A missing property gives 0, which makes a pool whose startThread always returns null.
      int maxThreads = application.getProperties().getIntegerValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_MAX_NUMBER_OF_ADDITIONAL_THREADS, 0);
      pool = new ThreadPool(maxThreads);
    }

    return pool;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  [IKVM.Attributes.LineNumberTable(new byte[]{22, 113, 98, 103, 109, 98, 229, 61, 237, 70, 135, 104, 107, 43, 201, 105, 117, 109, 127, 52, 225, 69})]
  internal  java.lang.Thread startThread(java.lang.Class threadClass, object[] arguments)
  {
    // This call clears the slots of dead threads first, so the scan below can reuse them; e.g. 2
    // slots holding one live and one finished thread give a count of 1 and one free slot.
    if (this.maxNumberOfThreads > this.getNumberOfActiveThreads())
    {
      int freeSlot = -1;
      for (int slot = 0; slot < this.maxNumberOfThreads; slot++)
      {
        if ((object)this.threads[slot] == null)
        {
          freeSlot = slot;
          break;
        }

      }

      if (freeSlot >= 0)
      {
        // The exact runtime class of each argument is used, so a constructor declared with a
        // supertype or primitive parameter is not found and the call ends in the catch.
        java.lang.Class[] parameterTypes = new java.lang.Class[arguments.Length];
        int index = 0;
        int count = parameterTypes.Length;
        while (index < count)
        {
          parameterTypes[index] = java.lang.Object.instancehelper_getClass(arguments[index]);
          index++;
        }

        try
        {
          java.lang.reflect.Constructor constructor = threadClass.getConstructor(parameterTypes);
          this.threads[freeSlot] = (java.lang.Thread) constructor.newInstance(arguments);
          this.threads[freeSlot].start();
          return this.threads[freeSlot];
        }
        catch (System.Exception exception)
        {
          // Failures that map to java.lang.Exception, such as a missing or throwing constructor,
          // are swallowed and lead to the null return; anything else is rethrown.
          java.lang.Exception mapped = (java.lang.Exception) java.lang.Throwable.__map(exception, typeof(java.lang.Exception), true);
          if ((object)mapped == null)
          {
            throw;
          }
        }
      }

    }

    return null;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(new byte[]{159, 176, 104, 103, 108})]
  private  ThreadPool(int maxNumberOfThreads)
  {
    this.maxNumberOfThreads = maxNumberOfThreads;
    this.threads = new java.lang.Thread[maxNumberOfThreads];
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  [IKVM.Attributes.LineNumberTable(new byte[]{159, 186, 98, 103, 141, 114, 100, 101, 233, 58, 237, 74})]
  internal  int getNumberOfActiveThreads()
  {
    int activeThreads = 0;
    for (int slot = 0; slot < this.maxNumberOfThreads; slot++)
    {
      if ((object)this.threads[slot] != null)
      {
        if (this.threads[slot].isAlive())
        {
          activeThreads++;
        }
        else
        {
          // This is the only place a slot returns to null.
          this.threads[slot] = null;
        }

      }

    }

    return activeThreads;
  }

  internal  int getMaximumNumberOfThreads()
  {
    return this.maxNumberOfThreads;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(59)]
  internal  int getNumberOfAvailableThreads()
  {
    return this.maxNumberOfThreads - this.getNumberOfActiveThreads();
  }

   }
}
