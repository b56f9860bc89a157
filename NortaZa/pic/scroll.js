// placeholder for the radio picture scroller
