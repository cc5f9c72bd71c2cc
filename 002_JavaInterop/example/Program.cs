namespace RazorpayExample { class Program { static void Main() { } } }
