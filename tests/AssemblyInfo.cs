// Журнал, хранилища шаблонов и модули - статические: тесты идут по одному
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
