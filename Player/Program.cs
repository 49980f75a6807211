class PlayerProgram { static void Main() {} }
