namespace AndroidHost { class Program { static void Main() { } } }
