// Shows the banner of a div that names its picture in data-src.
document.addEventListener("DOMContentLoaded", function () {
  var divs = document.querySelectorAll("div[data-src]");
  for (var i = 0; i < divs.length; i++) divs[i].style.backgroundImage = "url('" + divs[i].getAttribute("data-src") + "')";
});
