namespace PrinoRiaUpdatesService { class Program { static void Main() { } } }
